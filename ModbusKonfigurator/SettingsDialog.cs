/*
 * Edits a port's serial line settings: the caller sets the properties before showing the dialog
 * and reads them back after OK. Ticking the default box or choosing a parity runs UpdateEnabled,
 * which forces the default values and enables or disables the lists to match. Parity and stop bits
 * are kept as indexes into the two static arrays, so the combo box items from HartPresenter must
 * have the same order and count.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ModbusKonfigurator.Properties;

namespace ModbusKonfigurator
{
    /// <summary>
    /// The port settings. The port box is editable, so a device path can be typed; the lists are
    /// those of the configuration tab, and the arrays below follow their order.
    /// </summary>
    public class SettingsDialog : Form, SettingsView
    {
        private static readonly Parity[] parities = { Parity.None, Parity.Odd, Parity.Even };
        private static readonly StopBits[] stopBitsList = { StopBits.One, StopBits.Two };
        internal readonly ComboBox PortBox = new ComboBox { Location = new Point(100, 12), Width = 160 };
        internal readonly ComboBox BaudBox = new ComboBox { Location = new Point(100, 40), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        internal readonly ComboBox ParityBox = new ComboBox { Location = new Point(100, 68), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        internal readonly ComboBox StopBitsBox = new ComboBox { Location = new Point(100, 96), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        internal readonly CheckBox DefaultBox = new CheckBox { Text = "Default settings (9600, Even, 1)", Location = new Point(12, 124), Width = 248 };
        internal readonly Button OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(104, 156) };

        public SettingsDialog()
        {
            Text = "Settings";
            ClientSize = new Size(272, 191);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Union adds the saved port name when it is not among the ports found now, for example
            // a typed device path, and drops duplicates, so each name appears once.
            PortBox.Items.AddRange(SerialPort.GetPortNames().Union(new[] { Settings.Default.PortName }).ToArray());
            BaudBox.Items.AddRange(HartPresenter.BaudRateList());
            ParityBox.Items.AddRange(HartPresenter.ParityList());
            StopBitsBox.Items.AddRange(HartPresenter.StopBitsList());
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(185, 156) };
            AcceptButton = OkButton;
            CancelButton = cancel;
            string[] labels = { "Port", "Baud rate", "Parity", "Stop bits" };
            for (int i = 0; i < labels.Length; i++)
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + 28 * i), AutoSize = true });
            Controls.AddRange(new Control[] { PortBox, BaudBox, ParityBox, StopBitsBox, DefaultBox, OkButton, cancel });
            DefaultBox.CheckedChanged += (s, e) => UpdateEnabled();
            ParityBox.SelectedIndexChanged += (s, e) => UpdateEnabled();
        }

        /// <summary>
        /// The default settings are 9600 baud, even parity and one stop bit, and lock the three
        /// lists. Any parity bit goes with one stop bit, as on the configuration tab.
        /// </summary>
        private void UpdateEnabled()
        {
            // Setting Parity here can fire ParityBox.SelectedIndexChanged and run this method
            // again; the inner call finds 9600 and Even already set, raises no further change and
            // returns.
            if (PortDefaultSettings)
            {
                BaudRate = 9600;
                Parity = Parity.Even;
            }
            BaudRateEnabled = ParityEnabled = !PortDefaultSettings;
            // Stop bits can be chosen only with no parity: with Odd, for example, the list is
            // disabled and set to One.
            StopBitsEnabled = !PortDefaultSettings && Parity == Parity.None;
            if (Parity != Parity.None)
                StopBits = StopBits.One;
        }

        public string PortName { get => PortBox.Text; set => PortBox.Text = value; }

        public int BaudRate
        {
            // Expects an item to be selected, since SelectedItem is null when none is; the setter
            // always selects one.
            get => int.Parse((string)BaudBox.SelectedItem);
            set
            {
                // A rate that is not in the list yet is added as text so it can still be selected.
                if (!BaudBox.Items.Contains(value.ToString()))
                    BaudBox.Items.Add(value.ToString());
                BaudBox.SelectedItem = value.ToString();
            }
        }

        /// <summary>
        /// Maps both ways through the parities array: Even is index 2, so item 2 of ParityBox must
        /// be the even parity.
        /// </summary>
        public Parity Parity { get => parities[ParityBox.SelectedIndex]; set => ParityBox.SelectedIndex = Array.IndexOf(parities, value); }
        /// <summary>
        /// One is index 0 and Two is index 1, matching the order of StopBitsBox's items.
        /// </summary>
        public StopBits StopBits { get => stopBitsList[StopBitsBox.SelectedIndex]; set => StopBitsBox.SelectedIndex = Array.IndexOf(stopBitsList, value); }
        public bool StopBitsEnabled { set => StopBitsBox.Enabled = value; }
        public bool ParityEnabled { set => ParityBox.Enabled = value; }
        public bool BaudRateEnabled { set => BaudBox.Enabled = value; }
        /// <summary>
        /// Setting this fires CheckedChanged when the value changes, so UpdateEnabled runs and
        /// applies or releases the defaults.
        /// </summary>
        public bool PortDefaultSettings { get => DefaultBox.Checked; set => DefaultBox.Checked = value; }
    }
}

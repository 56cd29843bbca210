/*
 * Builds one of two layouts from the trim flag. The larger one has buttons for 4 mA, 20 mA, trim
 * zero and trim gain; the smaller one has only a Set button. Both layouts share the current text
 * box. The presenter reads that box as the typed or measured current and overwrites it with the
 * current the device fixed. Every button calls the presenter, which must be assigned through
 * Presenter before a click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator.DAC_Calibration
{
    /// <summary>
    /// The DAC calibration dialog (trim true: fix 4 or 20 mA, trim zero and gain to the measured
    /// current) or the fixed-current dialog (trim false: fix the current typed).
    /// </summary>
    public class CalibrationDialog : Form, CalibrationView
    {
        private readonly TextBox current = new TextBox { Location = new Point(110, 12), Width = 100 };
        private CalibrationPresenter presenter;

        public CalibrationDialog(bool trim)
        {
            // The trim layout needs a second button row at y 70, so it is 338 by 104; the plain
            // layout fits Set and Close in one row at 257 by 76.
            ClientSize = new Size(trim ? 338 : 257, trim ? 104 : 76);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Close sits at the right of the last row in either layout, and as CancelButton it
            // also answers Escape.
            var close = new Button { Text = "Close", Location = new Point(trim ? 255 : 174, trim ? 70 : 42), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            Controls.AddRange(new Control[] { current, close,
                new Label { Text = "Current [mA]:", Location = new Point(12, 15), Width = 95 } });
            if (trim)
                Controls.AddRange(new Control[] {
                    Button("4 mA", 12, 42, () => presenter.SetLowCurrent()),
                    Button("Trim zero", 93, 42, () => presenter.TrimZero()),
                    Button("20 mA", 12, 70, () => presenter.SetHighCurrent()),
                    Button("Trim gain", 93, 70, () => presenter.TrimGain()) });
            else
                Controls.Add(Button("Set", 93, 42, () => presenter.SetCurrent()));
        }

        private static Button Button(string text, int x, int y, Action click)
        {
            var button = new Button { Text = text, Location = new Point(x, y) };
            button.Click += (s, e) => click();
            return button;
        }

        /// <summary>
        /// The presenter parses this text for the current and replaces it with the fixed current
        /// after each fix.
        /// </summary>
        public string CurrentValue { get { return current.Text; } set { current.Text = value; } }

        public CalibrationPresenter Presenter { set { presenter = value; } }
    }
}

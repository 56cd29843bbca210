/*
 * Lays out the sensor trim dialog and acts as the view of a CalibrationPresenter. The presenter's
 * constructor hands itself in through the write-only Presenter property. The Read, Set lower and
 * Set upper buttons call into that presenter. The presenter reads the set point text and the unit,
 * then writes the set point, unit, present value and present unit back through the string
 * properties. The unit list is filled once, in the constructor, from HartPresenter.UnitCodesList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator.Calibration
{
    /// <summary>
    /// Sensor trim dialog. The units are the pressure units of the HART tab.
    /// </summary>
    public class CalibrationDialog : Form, CalibrationView
    {
        private readonly TextBox setPoint = new TextBox { Location = new Point(110, 12), Width = 100 };
        /// <summary>
        /// DropDownList allows no typed text, so only an item from the unit list can be selected.
        /// </summary>
        private readonly ComboBox unit = new ComboBox { Location = new Point(216, 12), Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label current = new Label { Location = new Point(110, 44), Width = 100 };
        private readonly Label currentUnit = new Label { Location = new Point(216, 44), Width = 110 };
        private CalibrationPresenter presenter;

        public CalibrationDialog()
        {
            ClientSize = new Size(338, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            unit.Items.AddRange(HartPresenter.UnitCodesList());
            var close = new Button { Text = "Close", Location = new Point(255, 76), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            Controls.AddRange(new Control[] { setPoint, unit, current, currentUnit, close,
                new Label { Text = "Set point:", Location = new Point(12, 15), Width = 95 },
                new Label { Text = "Present value:", Location = new Point(12, 44), Width = 95 },
                Button("Read", 12, () => presenter.Read()),
                Button("Set lower", 93, () => presenter.SetLowerTrimPoint()),
                Button("Set upper", 174, () => presenter.SetUpperTrimPoint()) });
        }

        /// <summary>
        /// Puts a button on the bottom row at x. The click action is a closure over the presenter
        /// field, so the presenter is looked up at click time, and it must be set before any button
        /// is clicked.
        /// </summary>
        private static Button Button(string text, int x, Action click)
        {
            var button = new Button { Text = text, Location = new Point(x, 76) };
            button.Click += (s, e) => click();
            return button;
        }

        public string SetPointValue { get { return setPoint.Text; } set { setPoint.Text = value; } }

        /// <summary>
        /// Null when no item is selected.
        /// </summary>
        public string SetPointUnit { get { return (string)unit.SelectedItem; } set { unit.SelectedItem = value; } }

        /// <summary>
        /// Write-only; the presenter sets it after each run to the primary variable with three
        /// decimals.
        /// </summary>
        public string CurrentValue { set { current.Text = value; } }

        public string CurrentValueUnit { set { currentUnit.Text = value; } }

        public CalibrationPresenter Presenter { set { presenter = value; } }
    }
}

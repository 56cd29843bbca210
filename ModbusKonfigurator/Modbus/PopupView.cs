/*
 * Shows an always-on-top tool window with two rows of labels: pressure in 20-point type and
 * temperature below it in 14-point type. Each row is split into a right-aligned value and a
 * left-aligned unit. The four write-only properties only set label text; the caller does all
 * formatting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator.Modbus
{
    /// <summary>
    /// A small window on top that shows the pressure and the temperature of each continuous read.
    /// </summary>
    public class PopupView : Form, IPopupView
    {
        private readonly Label pressureValue = NewLabel(0, 0, 20f);
        private readonly Label pressureUnit = NewLabel(170, 0, 20f);
        private readonly Label temperatureValue = NewLabel(0, 40, 14f);
        private readonly Label temperatureUnit = NewLabel(170, 40, 14f);

        public PopupView()
        {
            Text = ModbusRes.PressureMeasured;
            ClientSize = new Size(250, 72);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            TopMost = true;
            Controls.AddRange(new Control[] { pressureValue, pressureUnit, temperatureValue, temperatureUnit });
        }

        /// <summary>
        /// The x position picks the column. For example, x 0 gives a 170-wide value label aligned
        /// right, and x 170 gives an 80-wide unit label aligned left, so the value ends where the
        /// unit begins.
        /// </summary>
        private static Label NewLabel(int x, int y, float size)
        {
            return new Label { Location = new Point(x, y), Size = new Size(x == 0 ? 170 : 80, 36), Font = new Font(FontFamily.GenericSansSerif, size), TextAlign = x == 0 ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft };
        }

        /// <summary>
        /// These setters touch the labels directly, so they must be called on the window's thread.
        /// </summary>
        public string PressureValue { set { pressureValue.Text = value; } }
        public string PressureUnit { set { pressureUnit.Text = value; } }
        public string TemperatureValue { set { temperatureValue.Text = value; } }
        public string TemperatureUnit { set { temperatureUnit.Text = value; } }
    }
}

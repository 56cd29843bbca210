/*
 * View contract for a set-point calibration dialog: the set point and its unit can be read back,
 * while the live reading is set-only.
 */
using Progress;

namespace ModbusKonfigurator.Calibration
{
    public interface CalibrationView
    {
        string SetPointValue { get; set; }

        string SetPointUnit { get; set; }

        string CurrentValue { set; }

        string CurrentValueUnit { set; }

        CalibrationPresenter Presenter { set; }
     }
}

/*
 * Minimal DAC calibration view: one readable and writable current value plus a presenter hook.
 */
namespace ModbusKonfigurator.DAC_Calibration
{
    public interface CalibrationView
    {
        #region Properties

        string CurrentValue { get; set; }

        CalibrationPresenter Presenter { set; }
        #endregion
    }
}

// SKELETON: replaced in issue 12
namespace ModbusKonfigurator.DAC_Calibration
{
    public class CalibrationPresenter
    {
    }
}
